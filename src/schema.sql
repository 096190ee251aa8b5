CREATE DATABASE samrequest;

CREATE TABLE samrequest.samrequest (
  ID INT AUTO_INCREMENT PRIMARY KEY,
  DJ_Name VARCHAR(100),
  Hour VARCHAR(50),
  Artist VARCHAR(255),
  Song_Name VARCHAR(255),
  Genre VARCHAR(100),
  D_Name VARCHAR(100),
  Message TEXT,
  Req_From VARCHAR(100),
  code VARCHAR(10),
  Status VARCHAR(20),
  DJ_Message TEXT
);

CREATE TABLE samrequest.broadcasting (
  DJ_Name VARCHAR(100),
  Online VARCHAR(10),
  Name VARCHAR(100),
  Company VARCHAR(100),
  Allowed VARCHAR(10)
);

CREATE USER 'djrequester'@'%' IDENTIFIED BY 'requests';
GRANT SELECT, UPDATE ON samrequest.samrequest TO 'djrequester'@'%';

CREATE USER 'broadcasting'@'%' IDENTIFIED BY 'YOUR_PASSWORD';
GRANT SELECT, INSERT, UPDATE ON samrequest.broadcasting TO 'broadcasting'@'%';
