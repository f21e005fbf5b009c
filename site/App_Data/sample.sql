-- A small data set for trying the site: one MFP at 127.0.0.1 (its virtual follow-me queue
-- beside it), three users and a few held jobs (spool files <QUEUE_ID>.<extension>, "&" before the dot for a PDF).
INSERT INTO Printers VALUES (1, 'MX-Office', '127.0.0.1', 'MX0000001', 'MFP', 'Y', 'Y', '1', 1);
INSERT INTO Printers VALUES (2, 'FollowMe', NULL, NULL, 'V', 'Y', 'N', '1', 1);
INSERT INTO DeviceSession VALUES ('MX0000001', 'uuid-mx0000001-0001', NULL, '2024-01-01 08:00:00');

INSERT INTO Accounts VALUES (1, 'Sales', 120.00, 'N');
INSERT INTO Accounts VALUES (2, 'Public', 500.00, 'Y');

-- alice: card, balance 25.50, limits; bob: no card, unlimited; carol: only MFPs of group 2.
INSERT INTO Users VALUES (1, 'alice', 'Alice Smith', 'alice1', '1234567890', '10001', '1111', 25.50, 'N', NULL, 1, 'N');
INSERT INTO Users VALUES (2, 'bob', 'Bob Jones', 'bob1', NULL, '10002', '2222', 0, 'Y', NULL, 2, 'Y');
INSERT INTO Users VALUES (3, 'carol', 'Carol White', 'carol1', NULL, '10003', '3333', 10.00, 'N', '2', NULL, 'N');

INSERT INTO Restrictions VALUES (1, NULL, 'SINGLECOLOR_COPY', '0');
INSERT INTO Restrictions VALUES (1, NULL, 'FULLCOLOR_COPY', '-1');
INSERT INTO Restrictions VALUES (1, NULL, 'SINGLECOLOR_PRINT', '200');
INSERT INTO Restrictions VALUES (1, NULL, 'FULLCOLOR_PRINT', '50');
INSERT INTO Restrictions VALUES (1, NULL, 'SCAN', '');
INSERT INTO Restrictions VALUES (1, NULL, 'FAXSEND', '-1');
INSERT INTO Restrictions VALUES (NULL, NULL, 'FULLCOLOR_COPY', '-1');
INSERT INTO Restrictions VALUES (NULL, NULL, 'FULLCOLOR_PRINT', '-1');
INSERT INTO Restrictions VALUES (NULL, NULL, 'FAXSEND', '-1');

INSERT INTO ConfigFunction VALUES (1, 'N', 'Y');
INSERT INTO ConfigFunction VALUES (2, 'Y', 'Y');
INSERT INTO UserAgents VALUES (1, 2);

INSERT INTO PrintQueue (QUEUE_ID, PRINTERID, USER_NAME, DOCUMENT_TITLE, TOTAL_PAGES, COPIES, DUPLEX, COLOR, PAPER_SIZE, IP, SUBMIT_TIME, QUEUE_STATUS, Uda01, Uda02)
VALUES ('101', 2, 'alice', 'report.pdf', 3, 1, 'S', 'M', 'A4', '192.168.0.11', '2024-01-02 09:00:00', 'F', 'N', 'N'),
       ('00000000000000000000000000000102', 2, 'alice', 'scan.tiff', 2, 2, 'D', 'C', 'A4', '192.168.0.11', '2024-01-02 09:05:00', 'F', 'N', 'N'),
       ('103', 1, 'alice', 'memo.pdf', 1, 1, 'S', 'M', 'A4', '192.168.0.11', '2024-01-02 09:10:00', 'C', 'N', 'N'),
       ('201', 2, 'bob', 'slides.pdf', 10, 1, 'D', 'C', 'A3', '192.168.0.12', '2024-01-02 10:00:00', 'F', 'N', 'N'),
       ('00000000000000000000000000000202', 2, 'bob', 'fax.tif', 1, 1, 'S', 'M', 'A4', '192.168.0.12', '2024-01-02 10:05:00', 'F', 'N', 'N');

INSERT INTO Projects VALUES ('P01', 'Marketing');
INSERT INTO Options VALUES ('EnableProject', 'Y'), ('ChangeCardID', 'N'), ('UserNameBaseOnMFP', 'N'), ('OpenLdapAddress', ''), ('LargePaperSizes', 'A3,B4,LEDGER');
INSERT INTO Costs VALUES (1, 'A4', 'P', 0.10, 0.50, 0.05), (1, 'A3', 'P', 0.20, 1.00, 0.10), (1, 'A4', 'S', 0.02, 0.05, 0);
